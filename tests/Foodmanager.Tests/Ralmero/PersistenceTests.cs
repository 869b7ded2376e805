using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Ralmero.Forms.Persistence;
using Xunit;

namespace Foodmanager.Tests.Ralmero
{
    /// <summary>
    /// Settings live in the folder named by FOODMANAGER_APP_DATA; each test gets a fresh folder,
    /// and Dispose restores the earlier value.
    /// </summary>
    public class PersistenceTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the earlier value is read before
        /// it is overwritten.
        /// </summary>
        private readonly string _previous = Environment.GetEnvironmentVariable("FOODMANAGER_APP_DATA");
        private readonly string _phone = NewDataFolder();

        public PersistenceTests()
        {
            Environment.SetEnvironmentVariable("FOODMANAGER_APP_DATA", _phone);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("FOODMANAGER_APP_DATA", _previous);
        }

        private static string NewDataFolder() => Path.Combine(Path.GetTempPath(), "fm-ralmero-" + Guid.NewGuid().ToString("N"));

        [Fact]
        public void SettingsKeepComplexValuesInTheDataFolderOnly()
        {
            var updates = new Dictionary<Guid, DateTime> { [Guid.NewGuid()] = new DateTime(2024, 5, 1, 8, 30, 0, DateTimeKind.Utc) };
            Settings.Store("LastUpdate", updates);
            // A stored null still counts as a key: Contains is true and Get returns null instead
            // of the default.
            Settings.Store<DateTime?>("ExpiresAt", null);

            Assert.Equal(updates, Settings.Get<Dictionary<Guid, DateTime>>("LastUpdate"));
            Assert.True(Settings.Contains("ExpiresAt"));
            Assert.Null(Settings.Get<DateTime?>("ExpiresAt", DateTime.UtcNow));
            Assert.Equal("none", Settings.Get("Username", "none"));

            // Another folder sees none of the values, so nothing is served from memory.
            Environment.SetEnvironmentVariable("FOODMANAGER_APP_DATA", NewDataFolder());
            Assert.False(Settings.Contains("LastUpdate"));
            Assert.Null(Settings.Get<Dictionary<Guid, DateTime>>("LastUpdate"));

            Environment.SetEnvironmentVariable("FOODMANAGER_APP_DATA", _phone);
            Assert.Equal(updates, Settings.Get<Dictionary<Guid, DateTime>>("LastUpdate"));
            // Remove reports whether the key existed: true the first time, false once it is gone.
            Assert.True(Settings.Remove("LastUpdate"));
            Assert.False(Settings.Remove("LastUpdate"));
            Assert.False(Settings.Contains("LastUpdate"));
        }

        [Fact]
        public async Task TheTresorKeepsItsSecretsApartFromTheSettings()
        {
            await Tresor.Store("AccessToken", "secret");

            // A missing secret yields the given default, and stored secrets never show up in
            // Settings.
            Assert.Equal("secret", await Tresor.Get("AccessToken", ""));
            Assert.Equal("", await Tresor.Get("RefreshToken", ""));
            Assert.False(Settings.Contains("AccessToken"));
        }
    }
}
