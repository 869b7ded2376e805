// Stand-in for Xamarin.Essentials Platform, AppInfo, DeviceInfo and DeviceDisplay: they answer as the phone, an
// Android device in portrait, running the app whose activity initialised the platform.
using System;
using System.Reflection;
using Android.App;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        internal static Activity Activity { get; private set; }

        public static void Init(Activity activity, Bundle bundle)
        {
            Activity = activity;
        }
    }

    public static class AppInfo
    {
        private static AssemblyName App => (Platform.Activity?.GetType().Assembly ?? Assembly.GetEntryAssembly()).GetName();

        /// <summary>
        /// Taken from the entry assembly's name here; Xamarin.Essentials reads the Android package
        /// name instead.
        /// </summary>
        public static string PackageName => App.Name.ToLowerInvariant();
        public static string VersionString => App.Version.ToString(3);
        public static string BuildString => App.Version.Revision.ToString();
    }

    public enum DevicePlatform
    {
        Android,
        iOS
    }

    public enum DeviceIdiom
    {
        Phone
    }

    public enum DeviceType
    {
        Physical,
        Virtual
    }

    public static class DeviceInfo
    {
        public static DevicePlatform Platform => DevicePlatform.Android;
        public static DeviceIdiom Idiom => DeviceIdiom.Phone;
        public static DeviceType DeviceType => DeviceType.Virtual;
        public static string Manufacturer => "Foodmanager";
        public static string Model => "Phone";
        public static string Name => Environment.MachineName;
        public static string VersionString => "11";
    }

    public enum DisplayOrientation
    {
        Portrait
    }

    public enum DisplayRotation
    {
        Rotation0
    }

    public class DisplayInfo
    {
        public double Width => 1080;
        public double Height => 1920;
        public double Density => 3;
        public DisplayOrientation Orientation => DisplayOrientation.Portrait;
        public DisplayRotation Rotation => DisplayRotation.Rotation0;
    }

    public static class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo { get; } = new DisplayInfo();
    }
}
