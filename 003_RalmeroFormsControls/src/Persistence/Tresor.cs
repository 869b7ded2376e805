using System.Threading.Tasks;

namespace Ralmero.Forms.Persistence
{
    /// <summary>
    /// The store for secrets such as tokens, apart from the settings in a file of its own. Its calls complete at
    /// once, so callers may block on them on the main thread.
    /// </summary>
    public static class Tresor
    {
        private static readonly JsonFile _file = new JsonFile("tresor.json");

        public static Task<string> Get(string key, string defaultValue)
        {
            return Task.FromResult(_file.Read(values => values.TryGetValue(key, out var value) ? (string)value : defaultValue));
        }

        public static Task Store(string key, string value)
        {
            _file.Change(values =>
            {
                values[key] = value;
                return true;
            });
            return Task.CompletedTask;
        }
    }
}
