// Stand-in for Xamarin.Forms.Platform.Android's Forms.Init: a headless platform under the real Xamarin.Forms,
// which then runs pages, bindings, XAML and navigation with its main thread on the Looper.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        private static readonly MethodInfo RegisterDependency = typeof(DependencyService).GetMethods()
            .Single(m => m.Name == nameof(DependencyService.Register) && m.GetGenericArguments().Length == 1);

        private static bool _initialized;

        public static void Init(Context activity, Bundle bundle)
        {
            if (!_initialized)
            {
                _initialized = true;
                Device.PlatformServices = new HeadlessPlatformServices();
                Device.Info = new HeadlessDeviceInfo();
                Device.SetIdiom(TargetIdiom.Phone);
                DependencyService.Register<ISystemResourcesProvider, HeadlessResourcesProvider>();
            }
            // Android has all the app's assemblies loaded from the start, so their [assembly: Dependency] types are
            // found even where DependencyService made its one scan before these assemblies were loaded.
            if (activity != null)
                RegisterDependencies(activity.GetType().Assembly, new HashSet<string>());
        }

        /// <summary>
        /// Does for a shown page what Android's renderers do: enables it and every element below it, now and when
        /// added later, so Xamarin.Forms lays them out, and sizes the page to the screen.
        /// </summary>
        public static void Render(Page page)
        {
            Enable(page);
            page.DescendantAdded -= OnDescendantAdded;
            page.DescendantAdded += OnDescendantAdded;
            page.Layout(new Rectangle(Point.Zero, Device.Info.ScaledScreenSize));
        }

        private static void OnDescendantAdded(object sender, ElementEventArgs e) => Enable(e.Element);

        private static void Enable(Element element)
        {
            if (element is IVisualElementController visual)
                visual.IsPlatformEnabled = true;
            foreach (var child in ((IElementController)element).LogicalChildren)
                Enable(child);
        }

        private static void RegisterDependencies(Assembly assembly, HashSet<string> seen)
        {
            foreach (var attribute in assembly.GetCustomAttributesData())
            {
                if (attribute.AttributeType == typeof(DependencyAttribute))
                    RegisterDependency.MakeGenericMethod((Type)attribute.ConstructorArguments[0].Value).Invoke(null, null);
            }
            foreach (var name in assembly.GetReferencedAssemblies())
            {
                if (seen.Add(name.Name) && File.Exists(Path.Combine(AppContext.BaseDirectory, name.Name + ".dll")))
                    RegisterDependencies(Assembly.Load(name), seen);
            }
        }

        private sealed class HeadlessPlatformServices : IPlatformServices
        {
            private static readonly HttpClient Http = new HttpClient();

            public bool IsInvokeRequired => !Looper.MainLooper.IsCurrentThread;

            /// <summary>
            /// This is always Light here; Android reports the device's night mode.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            public string RuntimePlatform => Device.Android;

            public void BeginInvokeOnMainThread(Action action) => Looper.MainLooper.Post(action);

            public void StartTimer(TimeSpan interval, Func<bool> callback) => Looper.MainLooper.StartTimer(interval, callback);

            public Ticker CreateTicker() => new LooperTicker();

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));

            // Android's sizes in dp.
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro: return 10;
                    case NamedSize.Caption: return 12;
                    case NamedSize.Medium: return 17;
                    case NamedSize.Body:
                    case NamedSize.Subtitle: return 16;
                    case NamedSize.Large: return 22;
                    case NamedSize.Title: return 24;
                    case NamedSize.Header: return 96;
                    default: return 14;
                }
            }

            // The phone has no system colour names beyond those Xamarin.Forms knows itself.
            public Color GetNamedColor(string name) => Color.Default;

            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Http.GetStreamAsync(uri, cancellationToken);

            /// <summary>A line of text measures about 0.6 em per character; a view without text measures 40 x 40.</summary>
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
            {
                var text = (view as Label)?.Text ?? (view as Button)?.Text ?? (view as InputView)?.Text;
                if (text == null)
                    return new SizeRequest(new Size(40, 40));
                var fontSize = (view as Label)?.FontSize ?? (view as Button)?.FontSize ?? (view as Entry)?.FontSize ?? 14;
                var width = text.Length * fontSize * 0.6;
                var lines = widthConstraint > 0 && width > widthConstraint ? Math.Ceiling(width / widthConstraint) : 1;
                return new SizeRequest(new Size(Math.Min(width, widthConstraint), lines * fontSize * 1.2));
            }

            public IIsolatedStorageFile GetUserStoreForApplication() => new IsolatedStorage();

            /// <summary>
            /// Android opens the link in another app through a VIEW intent; here it throws.
            /// </summary>
            public void OpenUriAction(Uri uri) => throw new NotSupportedException("The headless phone has no browser; use Xamarin.Essentials.Launcher.");

            public void QuitApplication() => throw new NotSupportedException("The headless phone does not quit the app.");
        }

        /// <summary>The user's isolated storage of .NET (UriImageSource keeps its cache there).</summary>
        private sealed class IsolatedStorage : IIsolatedStorageFile
        {
            private readonly System.IO.IsolatedStorage.IsolatedStorageFile _store = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication();

            public Task CreateDirectoryAsync(string path)
            {
                _store.CreateDirectory(path);
                return Task.CompletedTask;
            }

            public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(_store.DirectoryExists(path));

            public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(_store.FileExists(path));

            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(_store.GetLastWriteTime(path));

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) =>
                Task.FromResult<Stream>(_store.OpenFile(path, mode, access));

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) =>
                Task.FromResult<Stream>(_store.OpenFile(path, mode, access, share));
        }

        private sealed class HeadlessDeviceInfo : DeviceInfo
        {
            /// <summary>
            /// This is a fixed 360 x 640 screen at scale 1; Android reads both from the display.
            /// </summary>
            public override Size PixelScreenSize => new Size(360, 640);

            public override Size ScaledScreenSize => PixelScreenSize;

            public override double ScalingFactor => 1;
        }

        private sealed class HeadlessResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        /// <summary>Drives animations from a 16 ms looper timer while any animation runs.</summary>
        private sealed class LooperTicker : Ticker
        {
            private int _run;

            protected override void EnableTimer()
            {
                var run = ++_run;
                Looper.MainLooper.StartTimer(TimeSpan.FromMilliseconds(16), () =>
                {
                    if (run != _run)
                        return false;
                    SendSignals();
                    return true;
                });
            }

            protected override void DisableTimer() => _run++;
        }
    }
}
