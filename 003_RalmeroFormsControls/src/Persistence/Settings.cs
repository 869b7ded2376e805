using Newtonsoft.Json.Linq;

namespace Ralmero.Forms.Persistence
{
    /// <summary>
    /// The app's settings: values of any type, kept as JSON in the app's data folder.
    /// </summary>
    public static class Settings
    {
        private static readonly JsonFile _file = new JsonFile("settings.json");

        public static T Get<T>(string key, T defaultValue = default)
        {
            // Only a missing key yields defaultValue. A stored null is converted to T like any
            // other value.
            return _file.Read(values => values.TryGetValue(key, out var value) ? value.ToObject<T>() : defaultValue);
        }

        public static void Store<T>(string key, T value)
        {
            _file.Change(values =>
            {
                // JToken.FromObject does not accept null, so null is stored as a JSON null, and
                // Contains still reports the key.
                values[key] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
                return true;
            });
        }

        public static bool Remove(string key)
        {
            return _file.Change(values => values.Remove(key));
        }

        public static bool Contains(string key)
        {
            return _file.Read(values => values.ContainsKey(key));
        }
    }
}
