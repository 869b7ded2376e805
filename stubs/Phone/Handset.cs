// The phone: it plays Android's system for the app (starts and stacks its activities), pumps its main thread until
// the app is idle, shows the screen as numbered lines and carries out what the user does (taps, typing, Back,
// links, scans, photos, dialog answers, notifications). Program.cs types at it; tests drive it the same way.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Com.OneSignal;
using Plugin.CurrentActivity;
using Plugin.Media;
using Plugin.Permissions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZXing;
using ZXing.Common;
using ZXing.Net.Mobile.Forms;

namespace Phone
{
    public sealed class Handset : IDisposable
    {
        private const string AppDataVariable = "FOODMANAGER_APP_DATA";
        private const int IdleTimeoutMs = 30000;
        private const int DebounceMs = 600;

        private readonly List<Android.App.Activity> _activities = new List<Android.App.Activity>();
        private readonly List<string> _shared = new List<string>();
        private readonly List<string> _browsed = new List<string>();
        private readonly string _previousAppData;
        private readonly bool _ownsAppData;
        private int _launcherSeen = Launcher.Opened.Count;
        private Assembly _app;
        private Display _screen = Display.Draw(null, new string[0]);
        private int _sharedShown, _browsedShown;

        /// <summary>A phone whose app keeps its data in appDataFolder; without one, in a new folder that Dispose deletes.</summary>
        public Handset(string appDataFolder = null)
        {
            _previousAppData = Environment.GetEnvironmentVariable(AppDataVariable);
            _ownsAppData = appDataFolder == null;
            AppDataFolder = Path.GetFullPath(appDataFolder ?? Path.Combine(Path.GetTempPath(), "foodmanager-phone-" + Guid.NewGuid().ToString("N")));
            Environment.SetEnvironmentVariable(AppDataVariable, AppDataFolder);
            Context.Starter = Start;
        }

        public string AppDataFolder { get; }

        /// <summary>The activity on top, null when the app is not running.</summary>
        public Android.App.Activity Activity => _activities.LastOrDefault();

        /// <summary>The page the user sees (the open flyout menu, else the current page), null when none shows.</summary>
        public Page Page => Activity is FormsAppCompatActivity forms && forms.ShownPages.Count > 0 ? Display.Shown(forms.ShownPages[0]) : null;

        public IReadOnlyList<Line> Lines => _screen.Lines;

        /// <summary>The screen as text, one numbered line each.</summary>
        public string Screen => string.Join(Environment.NewLine, _screen.Lines);

        public IReadOnlyList<OpenDialog> Dialogs => UserDialogs.Open;

        /// <summary>What the app handed to the share sheet ("subject: text"), oldest first.</summary>
        public IReadOnlyList<string> Shared => _shared;

        /// <summary>The addresses the app opened in the browser, oldest first.</summary>
        public IReadOnlyList<string> Browsed => _browsed;

        /// <summary>Starts the app's launcher activity, found in app or else among the loaded and the program's assemblies.</summary>
        public string Launch(Assembly app = null)
        {
            _app = app ?? _app ?? FindApp();
            var launcher = Activities().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>().MainLauncher)
                ?? throw new InvalidOperationException($"{_app.GetName().Name} has no MainLauncher activity.");
            return Run(() => Start(new Intent(null, launcher) { Action = Intent.ActionMain }));
        }

        /// <summary>Ends the app's process and launches it again on the same data.</summary>
        public string Restart()
        {
            Close();
            return Launch();
        }

        /// <summary>The number of the first line whose text contains text.</summary>
        public int Find(string text) => Lines.FirstOrDefault(l => l.Text.Contains(text))?.Number
            ?? throw new InvalidOperationException($"No line shows \"{text}\":{Environment.NewLine}{Screen}");

        public bool Shows(string text) => Lines.Any(l => l.Text.Contains(text));

        public string Tap(string text) => Do("tap " + Find(text));

        public string Type(string lineText, string text) => Do($"type {Find(lineText)} {text}");

        /// <summary>
        /// Carries out one command: tap N, type N text, back, menu, link URL, scan TEXT [FORMAT], photo FILE, ok,
        /// cancel, choose N|TEXT, notify URL. Returns the screen afterwards.
        /// </summary>
        public string Do(string command)
        {
            var words = command.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            var rest = words.Length > 1 ? words[1].Trim() : "";
            (_sharedShown, _browsedShown) = (_shared.Count, _browsed.Count);
            switch (words.FirstOrDefault())
            {
                case "tap":
                    return Run(Touch(rest).Tap ?? throw new InvalidOperationException($"Line {rest} does not answer a tap."));
                case "type":
                    var parts = rest.Split(' ', 2);
                    var type = Touch(parts[0]).Type ?? throw new InvalidOperationException($"Line {parts[0]} takes no text.");
                    Run(() => type(parts.Length > 1 ? parts[1] : ""));
                    // Searches wait for the typing to pause, off the main thread.
                    System.Threading.Thread.Sleep(DebounceMs);
                    return Run(() => { });
                case "back":
                    return Blocked ? Answer(false) : Run(() => Activity?.OnBackPressed());
                case "menu":
                    var flyout = (Activity as FormsAppCompatActivity)?.ShownPages.OfType<FlyoutPage>().FirstOrDefault()
                        ?? throw new InvalidOperationException("No menu on screen.");
                    return Run(() => flyout.IsPresented = !flyout.IsPresented);
                case "link":
                    _app ??= FindApp();
                    return Run(() => Start(new Intent(Intent.ActionView, Android.Net.Uri.Parse(rest))));
                case "scan":
                    return Scan(rest);
                case "photo":
                    var request = CrossMedia.Current.Pending ?? throw new InvalidOperationException("No photo is asked for.");
                    var file = Path.GetFullPath(rest);
                    return Run(() => request.Answer(File.Exists(file) ? file : throw new FileNotFoundException(file)));
                case "ok":
                    return Answer(true);
                case "cancel":
                    return Answer(false);
                case "choose":
                    var dialog = TopDialog();
                    var index = int.TryParse(rest, out var n) ? n - 1 : dialog.Buttons.ToList().IndexOf(rest);
                    if (index < 0 || index >= dialog.Buttons.Count)
                        throw new ArgumentException($"The dialog has no button {rest}.");
                    return Run(() => dialog.Answer(index));
                case "notify":
                    var delivered = false;
                    var screen = Run(() => delivered = OneSignal.Current.OpenNotification(new Dictionary<string, object> { ["link"] = rest }));
                    return delivered ? screen : "(no notification arrives: the app has not subscribed to pushes)" + Environment.NewLine + screen;
                default:
                    throw new ArgumentException($"Unknown command: {command}");
            }
        }

        /// <summary>The app waits for the user's answer to a dialog, a permission request or a photo request.</summary>
        private static bool AwaitingUser => UserDialogs.Open.Any(d => d.Kind != DialogKind.Loading)
            || PermissionsImplementation.Current.Pending.Count > 0 || CrossMedia.Current.Pending != null;

        /// <summary>Something covers the page (a loading indicator too).</summary>
        private static bool Blocked => AwaitingUser || UserDialogs.Open.Count > 0;

        private Line Touch(string number)
        {
            var line = Lines.FirstOrDefault(l => l.Number.ToString() == number) ?? throw new ArgumentException($"No line {number}.");
            if (line.Number <= _screen.PageLines && Blocked)
                throw new InvalidOperationException("A dialog or request covers the page; answer it first.");
            if (line.Disabled)
                throw new InvalidOperationException($"Line {number} is disabled.");
            return line;
        }

        private OpenDialog TopDialog() => UserDialogs.Open.LastOrDefault(d => d.Kind != DialogKind.Loading)
            ?? throw new InvalidOperationException("No dialog to answer.");

        /// <summary>OK allows a permission request or presses a dialog's first button; cancel denies, cancels the photo or the dialog.</summary>
        private string Answer(bool ok)
        {
            var permissions = PermissionsImplementation.Current.Pending;
            if (permissions.Count > 0)
            {
                var (code, names) = permissions[0];
                var results = names.Select(_ => ok ? Permission.Granted : Permission.Denied).ToArray();
                return Run(() => Activity.OnRequestPermissionsResult(code, names, results));
            }
            if (!ok && CrossMedia.Current.Pending is PhotoRequest photo)
                return Run(() => photo.Answer(null));
            var dialog = TopDialog();
            var index = ok || dialog.Kind == DialogKind.Alert ? 0 : dialog.CancelIndex;
            if (index < 0 || ok && dialog.Kind == DialogKind.ActionSheet)
                throw new InvalidOperationException("Choose one of the dialog's buttons.");
            return Run(() => dialog.Answer(index));
        }

        /// <summary>The camera sees the code: a frame of it goes to the scanner view on screen, off the main thread.</summary>
        private string Scan(string rest)
        {
            var scanner = Lines.Select(l => l.Element).OfType<ZXingScannerView>().FirstOrDefault() ?? throw new InvalidOperationException("No scanner on screen.");
            var last = rest.LastIndexOf(' ');
            var named = last > 0 && Enum.GetNames<BarcodeFormat>().Contains(rest.Substring(last + 1));
            var format = named ? Enum.Parse<BarcodeFormat>(rest.Substring(last + 1)) : BarcodeFormat.QR_CODE;
            var code = new BarcodeWriterPixelData { Format = format, Options = new EncodingOptions { Width = 400, Height = 300, Margin = 10 } }
                .Write(named ? rest.Substring(0, last) : rest);
            var frame = Task.Run(() => scanner.ProcessFrame(code.Pixels, code.Width, code.Height, RGBLuminanceSource.BitmapFormat.BGRA32));
            while (!frame.IsCompleted)
                Idle();
            var screen = Run(() => { });
            return frame.Result == null ? "(the scanner read no code)" + Environment.NewLine + screen : screen;
        }

        /// <summary>Runs action on the main thread, then the app's work until it is idle and the screen is still.</summary>
        private string Run(Action action)
        {
            Looper.MainLooper.Post(action);
            Idle();
            for (var round = 0; ; round++)
            {
                var changed = false;
                Looper.MainLooper.Post(() =>
                {
                    changed = Sweep();
                    var before = Screen;
                    _screen = Display.Draw(Activity, _shared.Skip(_sharedShown).Select(s => "share: " + s)
                        .Concat(_browsed.Skip(_browsedShown).Select(b => "browser: " + b)));
                    changed |= Screen != before;
                });
                Idle();
                if (!changed)
                    return Screen;
                if (round == 100)
                    throw new InvalidOperationException("The screen does not settle.");
            }
        }

        private static void Idle()
        {
            if (!Looper.MainLooper.RunUntilIdle(IdleTimeoutMs, () => AwaitingUser))
                throw new TimeoutException($"The app did not become idle within {IdleTimeoutMs} ms.");
        }

        /// <summary>Android's system: runs an intent started by the app or the user (on the main thread).</summary>
        private void Start(Intent intent)
        {
            if (intent.Action == Intent.ActionChooser)
            {
                var target = intent.GetParcelableExtra(Intent.ExtraIntent) as Intent;
                _shared.Add(string.Join(": ", new[] { target?.GetStringExtra(Intent.ExtraSubject), target?.GetStringExtra(Intent.ExtraText) }.Where(s => !string.IsNullOrEmpty(s))));
                return;
            }
            var type = intent.ActivityType ?? LinkActivity(intent);
            if (type == null)
            {
                // A link no activity of the app answers goes to the browser.
                _browsed.Add(intent.Action == Intent.ActionView && intent.DataString != null
                    ? intent.DataString : throw new InvalidOperationException($"No activity answers {intent.Action}."));
                return;
            }
            var mode = type.GetCustomAttribute<ActivityAttribute>()?.LaunchMode;
            var running = _activities.FindLastIndex(a => a.GetType() == type && !a.IsFinishing);
            if (running >= 0 && (mode == LaunchMode.SingleTask || mode == LaunchMode.SingleTop && running == _activities.Count - 1))
            {
                // The running instance gets the intent; a single-task one is brought forward over those above it.
                _activities.Skip(running + 1).ToList().ForEach(a => a.Finish());
                _activities.RemoveRange(running + 1, _activities.Count - running - 1);
                _activities[running].PerformNewIntent(intent);
                _activities[running].PerformResume();
                return;
            }
            var below = Activity;
            var activity = (Android.App.Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            _activities.Add(activity);
            activity.PerformCreate(null);
            activity.PerformResume();
            if (below?.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                below.Finish();
        }

        /// <summary>Removes finished activities (resuming the one then on top) and redraws the app's pages; true on a change.</summary>
        private bool Sweep()
        {
            var top = Activity;
            foreach (var finishing in _activities.Where(a => a.IsFinishing).OfType<FormsAppCompatActivity>())
                finishing.Redraw();
            var changed = _activities.RemoveAll(a => a.IsFinishing) > 0;
            if (Activity != top)
                Activity?.PerformResume();
            if (Activity is FormsAppCompatActivity forms)
                changed |= forms.Redraw();
            _browsed.AddRange(Launcher.Opened.Skip(_launcherSeen));
            _launcherSeen = Launcher.Opened.Count;
            return changed;
        }

        private IEnumerable<Type> Activities() =>
            _app.GetTypes().Where(t => typeof(Android.App.Activity).IsAssignableFrom(t) && t.GetCustomAttribute<ActivityAttribute>() != null);

        /// <summary>The app's activity whose intent filter answers a VIEW of the intent's scheme and host.</summary>
        private Type LinkActivity(Intent intent)
        {
            if (intent.Action != Intent.ActionView || intent.DataString == null || _app == null)
                return null;
            var uri = new Uri(intent.DataString);
            return Activities().FirstOrDefault(t => t.GetCustomAttributes<IntentFilterAttribute>().Any(f =>
                f.Actions.Contains(Intent.ActionView) && (f.DataSchemes?.Contains(uri.Scheme) ?? true) && (f.DataHost == null || f.DataHost == uri.Host)));
        }

        private static Assembly FindApp()
        {
            static bool IsApp(Assembly a) => !a.IsDynamic && a.GetReferencedAssemblies().Any(n => n.Name == "Android")
                && a.GetTypes().Any(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            var files = Directory.GetFiles(AppContext.BaseDirectory, "*.dll").Where(ReferencesAndroid)
                .Select(f => AssemblyName.GetAssemblyName(f)).Select(Assembly.Load);
            return AppDomain.CurrentDomain.GetAssemblies().Concat(files).FirstOrDefault(IsApp)
                ?? throw new InvalidOperationException("No app with a MainLauncher activity is loaded or next to the phone.");
        }

        private static bool ReferencesAndroid(string file)
        {
            using var pe = new PEReader(File.OpenRead(file));
            if (!pe.HasMetadata)
                return false;
            var metadata = pe.GetMetadataReader();
            return metadata.AssemblyReferences.Any(r => metadata.GetString(metadata.GetAssemblyReference(r).Name) == "Android");
        }

        /// <summary>
        /// Ends the app's process: open dialogs and requests go away unanswered by the user, the activities and the
        /// main thread's queued work are gone, and the process-wide state of the platform starts afresh.
        /// </summary>
        private void Close()
        {
            foreach (var (code, names) in PermissionsImplementation.Current.Pending)
                PermissionsImplementation.Current.OnRequestPermissionsResult(code, names, names.Select(_ => Permission.Denied).ToArray());
            CrossMedia.Current.Pending?.Answer(null);
            foreach (var dialog in UserDialogs.Open)
            {
                if (dialog.Kind == DialogKind.Loading)
                    UserDialogs.Instance.HideLoading();
                else
                    dialog.Answer(Math.Max(dialog.CancelIndex, 0));
            }
            _activities.Clear();
            Looper.MainLooper.Clear();
            Xamarin.Forms.Application.Current = null;
            CrossCurrentActivity.Current.Activity = null;
            OneSignal.Current.SetSubscription(false);
            Connectivity.NetworkAccess = NetworkAccess.Internet;
            UserDialogs.Instance = new UserDialogsImpl(() => null);
            _screen = Display.Draw(null, new string[0]);
        }

        public void Dispose()
        {
            Close();
            Context.Starter = null;
            Environment.SetEnvironmentVariable(AppDataVariable, _previousAppData);
            if (_ownsAppData && Directory.Exists(AppDataFolder))
                Directory.Delete(AppDataFolder, true);
        }
    }
}
