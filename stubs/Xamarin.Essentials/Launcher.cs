// Stand-in for Xamarin.Essentials Connectivity, Browser and Launcher: the phone is online unless it says otherwise,
// and every URL the app opens outside itself is recorded for the phone to show.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum NetworkAccess
    {
        None,
        Internet
    }

    public static class Connectivity
    {
        /// <summary>The phone may set None to go offline.</summary>
        public static NetworkAccess NetworkAccess { get; set; } = NetworkAccess.Internet;
    }

    public enum BrowserLaunchMode
    {
        External
    }

    public static class Browser
    {
        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode) => OpenAsync(new Uri(uri), launchMode);

        public static Task OpenAsync(Uri uri, BrowserLaunchMode launchMode) => Launcher.TryOpenAsync(uri.AbsoluteUri);
    }

    public static class Launcher
    {
        private static readonly List<string> _opened = new List<string>();

        /// <summary>Every URL handed to the browser or another app, oldest first.</summary>
        public static IReadOnlyList<string> Opened
        {
            get { lock (_opened) return _opened.ToArray(); }
        }

        public static Task<bool> TryOpenAsync(string uri)
        {
            var url = new Uri(uri).AbsoluteUri;
            lock (_opened) _opened.Add(url);
            return Task.FromResult(true);
        }
    }
}
