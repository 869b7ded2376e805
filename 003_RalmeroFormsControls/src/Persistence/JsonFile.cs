using System;
using System.IO;
using Newtonsoft.Json.Linq;
using Xamarin.Essentials;

namespace Ralmero.Forms.Persistence
{
    /// <summary>
    /// A JSON object of keyed values in a file of the app's data folder. The folder is looked up on each access, so
    /// a new data folder starts empty and the same folder finds the values again.
    /// </summary>
    internal class JsonFile
    {
        private readonly string _fileName;
        private readonly object _lock = new object();

        public JsonFile(string fileName)
        {
            _fileName = fileName;
        }

        private string FilePath => Path.Combine(FileSystem.AppDataDirectory, _fileName);

        public T Read<T>(Func<JObject, T> read)
        {
            lock (_lock)
            {
                return read(Load());
            }
        }

        public bool Change(Func<JObject, bool> change)
        {
            lock (_lock)
            {
                var values = Load();
                if (!change(values))
                    return false;
                File.WriteAllText(FilePath, values.ToString());
                return true;
            }
        }

        private JObject Load() => File.Exists(FilePath) ? JObject.Parse(File.ReadAllText(FilePath)) : new JObject();
    }
}
