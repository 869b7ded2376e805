// Stand-in for the Android platform types that the app and the package stand-ins name.
// The phone (stubs/Phone) plays the device behind them.
using System;

namespace Android.Content
{
    public class Context
    {
        /// <summary>The system side: runs each intent an app starts (the phone sets it).</summary>
        public static Action<Intent> Starter { get; set; }

        /// <summary>As on Android, the intent is run by the system after the caller's current work.</summary>
        public virtual void StartActivity(Intent intent)
        {
            var starter = Starter ?? throw new InvalidOperationException("No system runs activities.");
            Android.OS.Looper.MainLooper.Post(() => starter(intent));
        }

        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400
    }

    public enum LaunchMode
    {
        Multiple,
        SingleTop,
        SingleTask
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
        SensorPortrait = 7
    }
}

namespace Android.App
{
    public class Activity : Android.Content.Context
    {
        public Android.Content.Intent Intent { get; set; }

        public Android.Views.Window Window { get; } = new Android.Views.Window();

        public bool IsFinishing { get; private set; }

        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnNewIntent(Android.Content.Intent intent)
        {
        }

        public virtual void OnBackPressed() => Finish();

        /// <summary>The system removes a finishing activity and resumes the one below.</summary>
        public virtual void Finish() => IsFinishing = true;

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
        }

        // The system's calls into the activity (the phone makes them).
        public void PerformCreate(Android.OS.Bundle savedInstanceState) => OnCreate(savedInstanceState);

        public void PerformResume() => OnResume();

        public void PerformNewIntent(Android.Content.Intent intent) => OnNewIntent(intent);
    }

    /// <summary>The manifest entry of an activity; the phone reads it to launch and stack activities.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string RoundIcon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
    }

    /// <summary>The intents an activity answers, e.g. VIEW links of a scheme and host.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string[] DataSchemes { get; set; }
        public string DataHost { get; set; }
        public bool AutoVerify { get; set; }
    }
}

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : Android.App.Activity
    {
    }
}

namespace Android.Views
{
    public enum WindowFeatures
    {
        ActionBar = 8
    }

    public class Window
    {
        /// <summary>The phone's window supports every feature the app asks for.</summary>
        public bool RequestFeature(WindowFeatures featureId) => true;
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public static class ResourceIdManager
    {
        /// <summary>Android renumbers library resource ids into the app's here; the phone has no library resources.</summary>
        public static void UpdateIdValues()
        {
        }
    }
}
