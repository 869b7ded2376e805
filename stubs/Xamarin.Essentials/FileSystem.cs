// Stand-in for Xamarin.Essentials.FileSystem: the app's private data folder on the phone.
using System;
using System.IO;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        /// <summary>
        /// The phone names the folder through FOODMANAGER_APP_DATA; it is read on every access.
        /// </summary>
        public static string AppDataDirectory
        {
            get
            {
                var dir = Environment.GetEnvironmentVariable("FOODMANAGER_APP_DATA");
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Foodmanager");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }
    }
}
